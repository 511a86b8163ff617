/*
 * Singleton holding the player, hand holder and item package. Start creates them, so these fields
 * are null until Start runs.
 */
using UnityEngine;

public class World : MonoInstance<World>
{
    private void Start()
    {
        this.player = new Player();
        this.handHolder = new HandHolder();
        this.itemPackage = new ItemPackage();
    }

    public bool isTutorial;
    public Player player;
    public HandHolder handHolder;
    public ItemPackage itemPackage;
}
