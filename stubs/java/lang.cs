// Stand-in for the J# runtime (package java.lang): only the members that this program calls,
// behaving as Java does where the program relies on it.
namespace java.lang
{
    public class StringBuffer
    {
        private readonly global::System.Text.StringBuilder text = new global::System.Text.StringBuilder();

        public StringBuffer append(string value)
        {
            this.text.Append(value);
            return this;
        }

        public StringBuffer append(int value)
        {
            this.text.Append(value);
            return this;
        }

        // Java writes booleans as "true" and "false".
        public StringBuffer append(bool value)
        {
            this.text.Append(value ? "true" : "false");
            return this;
        }

        public override string ToString()
        {
            return this.text.ToString();
        }
    }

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
