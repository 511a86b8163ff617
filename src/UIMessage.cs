/*
 * Keeps the latest error message text; each call replaces the previous one.
 */
using UnityEngine;

public class UIMessage : MonoBehaviour
{
    public void ShowErrorMessage(string message)
    {
        this.errorMessage = message;
    }

    public string errorMessage;
}
