/*
 * Reads account-state JSON from standard input, prints each channel's build, then writes an
 * install report for this machine.
 */
#:project src/LanraVel.csproj
using LanraVel;
using static System.Text.Json.JsonSerializer;

var state = Deserialize(Console.In.ReadToEnd(), LauncherJson.Default.AccountState)!;
foreach (var c in state.Channels)
  Console.WriteLine($"{c.Name}: {c.Build?.BuildId ?? "no build"}");
Console.WriteLine(Serialize(new InstallReport(state.Channels[0].Build?.BuildId ?? "", Environment.MachineName), LauncherJson.Default.InstallReport));
