// Stand-in for ManicTime's COM helpers. Windows COM does not exist here (on Linux .NET the COM
// calls of Marshal throw PlatformNotSupportedException), so no running instance is ever found
// and ComObject is always null.
using System.Dynamic;

namespace Finkit.ManicTime.Common.Win32.COM;

public class ComInstanceInformation
{
    public ComInstanceInformation(string progId)
    {
    }

    public object ComObject { get; }
}

public static class ReflectionDynamicWrapperExtension
{
    public static dynamic ToDynamic(object target)
    {
        return new ReflectionDynamicWrapper(target);
    }

    private sealed class ReflectionDynamicWrapper : DynamicObject
    {
        private readonly object target;

        public ReflectionDynamicWrapper(object target)
        {
            this.target = target;
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = target?.GetType().GetProperty(binder.Name)?.GetValue(target);
            return true;
        }
    }
}
