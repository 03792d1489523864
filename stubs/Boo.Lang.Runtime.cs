// Stand-in for the Boo runtime, which NuGet does not serve.
namespace Boo.Lang.Runtime;

public static class RuntimeServices
{
    public static string op_Addition(string left, object right) => left + right;
}
