/*
 * Starts UIKit with AppDelegate as the application delegate class.
 */
using Microsoft.Maui;
using UIKit;

namespace Obberio.UI;

public class Program
{
    static void Main(string[] args)
    {
        UIApplication.Main(args, null, typeof(AppDelegate));
    }
}
