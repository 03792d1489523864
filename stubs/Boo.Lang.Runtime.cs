// Stand-in for the Boo runtime.
namespace Boo.Lang.Runtime;

public static class RuntimeServices
{
    public static string op_Addition(string left, object right) => left + right;
}
