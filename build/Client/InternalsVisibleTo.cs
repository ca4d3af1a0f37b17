// Client.dll's internals that the programs under build/ use: VV's Program logs through VV.EnvironmentManager.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("VV")]
// The tests open the internal screens as the programs do.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
