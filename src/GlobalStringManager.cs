/*
 * Maps string keys to user-facing English text, such as the package-full error.
 */
using System.Collections.Generic;

public class GlobalStringManager
{
    public static Dictionary<string, string> dict = new Dictionary<string, string>
    {
        { "error_package_full", "The package is full." }
    };
}
