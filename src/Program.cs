/// <summary>
/// Starts the program by passing the command-line arguments unchanged to Main.main.
/// </summary>
public class Program
{
    public static void Main(string[] args)
    {
        global::Main.main(args);
    }
}
