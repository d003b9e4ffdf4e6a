// Starts the example's Game as the host does, on a copy of the built plugins in a folder of its
// own, and keeps what is logged.
using System;
using System.IO;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Session : IDisposable
{
    private static readonly string Plugins = FindPlugins(AppContext.BaseDirectory);
    private readonly StringWriter log = new StringWriter();
    private readonly TextWriter console = Console.Out;
    public readonly string Folder;
    public readonly Game Game;

    // bundle: a file of tests/data to put next to the plugins as umaplayermodels, the built
    // placeholder when null, none when "". cfg: the ModelReplacement plugin's .cfg text.
    public Session(string bundle = null, string cfg = null, string folder = null)
    {
        Folder = folder ?? Path.Combine(Path.GetTempPath(), "uma-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(Folder, "plugins"));
        Directory.CreateDirectory(Path.Combine(Folder, "config"));
        foreach (string file in Directory.GetFiles(Plugins)) File.WriteAllBytes(Path.Combine(Folder, "plugins", Path.GetFileName(file)), NewModuleId(file));
        string target = Path.Combine(Folder, "plugins", "umaplayermodels");
        if (bundle == "") File.Delete(target);
        else if (bundle != null) File.WriteAllText(target, bundle);
        if (cfg != null) File.WriteAllText(CfgPath, cfg);
        Console.SetOut(TextWriter.Synchronized(log));
        Game = new Game(Path.Combine(Folder, "plugins"), Path.Combine(Folder, "config"));
    }

    public string CfgPath => Path.Combine(Folder, "config", "com.bratavio.umamusumeplayermodels.cfg");
    public string Log => log.ToString();

    public static string Data(string name) => File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", name));

    public void Dispose() => Console.SetOut(console);

    // Harmony finds a patch method again by its module's id, so each session's copy of a plugin
    // gets an id of its own, as a new build would; otherwise an earlier session's copy may run.
    private static byte[] NewModuleId(string file)
    {
        byte[] bytes = File.ReadAllBytes(file);
        if (!file.EndsWith(".dll")) return bytes;
        using PEReader pe = new PEReader(new MemoryStream(bytes));
        MetadataReader metadata = pe.GetMetadataReader();
        byte[] id = metadata.GetGuid(metadata.GetModuleDefinition().Mvid).ToByteArray();
        Guid.NewGuid().ToByteArray().CopyTo(bytes, bytes.AsSpan().IndexOf(id));
        return bytes;
    }

    private static string FindPlugins(string folder) =>
        Directory.Exists(Path.Combine(folder, "build", "plugins")) ? Path.Combine(folder, "build", "plugins") : FindPlugins(Path.GetDirectoryName(folder.TrimEnd('/')));
}
