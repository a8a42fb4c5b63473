/// <summary>The repository's folder: the one above the test program that holds Program.sln.</summary>
internal static class Repo
{
    public static string Root
    {
        get
        {
            var d = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(d.FullName, "Program.sln"))) d = d.Parent!;
            return d.FullName;
        }
    }
}
