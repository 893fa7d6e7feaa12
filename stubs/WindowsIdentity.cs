// Stand-in for System.Security.Principal.WindowsIdentity, whose GetCurrent throws on Linux: the
// name of the user running the game in the MACHINE\user form, read from Environment.
namespace System.Security.Principal
{
    public class WindowsIdentity
    {
        public string Name { get; private set; }

        public static WindowsIdentity GetCurrent()
        {
            return new WindowsIdentity { Name = Environment.MachineName + "\\" + Environment.UserName };
        }
    }
}
