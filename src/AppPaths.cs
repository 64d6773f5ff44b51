/*
 * Gives the project folder, the project file extension and the file-dialog filters, and sends
 * messages to a message box or to the console.
 */
using System;
using System.IO;
using System.Windows.Forms;

/// <summary>Where projects live and how the file dialogs name them.</summary>
internal static class AppPaths
{
    /// <summary>The project folder under the user's documents, ending in a separator.</summary>
    public static string ProjectFolder()
    {
        // The trailing separator lets callers append a file name directly, for example the folder
        // plus a name plus ProjectExtension().
        return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Radio Projects") + Path.DirectorySeparatorChar;
    }

    public static string ProjectExtension() => ".rpj";

    /// <summary>
    /// Filter strings alternate a description and a pattern, separated by '|', in the form
    /// FileDialog.Filter expects.
    /// </summary>
    public static string ProjectFilter() => "Radio projects (*.rpj)|*.rpj|All files (*.*)|*.*";

    public static string XmlFilter() => "XML files (*.xml)|*.xml|All files (*.*)|*.*";
}

internal static class Notifier
{
    public static void Show(IWin32Window owner, string text)
    {
        MessageBox.Show(owner, text);
    }
}

internal static class Log
{
    public static void Error(string message)
    {
        Console.Error.WriteLine(message);
    }

    public static void Write(string message, ConsoleColor color)
    {
        Console.ForegroundColor = color;
        Console.WriteLine(message);
        // Restores the default color so that later console output is not left tinted.
        Console.ResetColor();
    }
}
