// Stand-in for the phone's share sheet: it says that the sheet would open.
public class IntegerMoreGames
{
	public static void Share () => System.Console.WriteLine ("share sheet opens");
}
