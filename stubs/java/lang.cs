// Stand-in for the J# runtime (package java.lang): only the members that this program calls.
namespace java.lang
{
    public class Math
    {
        public static double ceil(double value)
        {
            return global::System.Math.Ceiling(value);
        }
    }

    public class System
    {
        public static long currentTimeMillis()
        {
            return global::System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }
    }

    public class Class
    {
        private readonly global::System.Type type;

        public Class(global::System.Type type)
        {
            this.type = type;
        }

        public string getName()
        {
            return this.type.FullName;
        }
    }
}
