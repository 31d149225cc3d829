namespace KeyboardHook
{
    /// <summary>
    /// Placeholder so that TDMouseDrive (which names this type in two empty methods) builds before
    /// KeyboardHook/KeyMouseChange.cs comes into the build; delete this file when it does.
    /// </summary>
    public class KeyMouseChange
    {
    }
}
