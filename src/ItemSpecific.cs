/*
 * Stores a specific id with its value expressed as a fraction of that id's maximum in a static
 * table, and ids outside the table give 0.
 */
using UnityEngine;

public struct ItemSpecific
{
    public ItemSpecific(int id, float specific)
    {
        this.specificID = id;
        if ((id >= 0) && (id < maxSpecific.Length))
        {
            // For example, id 0 with specific 10 gives 10 / 20 = 0.5.
            this.fillAmount = specific / maxSpecific[id];
        }
        else
        {
            this.fillAmount = 0f;
        }
    }

    public int specificID;
    public float fillAmount;
    private static float[] maxSpecific = new float[] { 20f, 20f, 15f, 15f, 15f, 15f, 15f };
}
