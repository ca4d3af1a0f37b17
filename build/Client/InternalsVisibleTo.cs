// Client.dll's internals that the programs under build/ use: VV's Program logs through VV.EnvironmentManager.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("VV")]
