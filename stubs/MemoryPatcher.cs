// Stand-in for MemoryPatching.MemoryPatcher, the table through which the code hides its own
// strings. It decodes nothing: every number gives an empty string, a blank placeholder.
namespace MemoryPatching
{
    public static class MemoryPatcher
    {
        public static string DecryptString(int index)
        {
            return string.Empty;
        }
    }
}
