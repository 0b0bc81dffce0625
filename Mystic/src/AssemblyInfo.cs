using System.Resources;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System;

[assembly: AssemblyDescription("Texas Hold'em Poker Client for Belvofen Online Network Fusion")]
#if DEBUG
[assembly: AssemblyConfiguration("(Debug)")]
#else
[assembly: AssemblyConfiguration("(Release)")]
#endif

[assembly: AssemblyFileVersion("1.7.2.0")]
[assembly: AssemblyCompany("Belvofen Scripts")]
[assembly: AssemblyProduct("AlbeNor")]
[assembly: CLSCompliant(true)]
[assembly: NeutralResourcesLanguage("en-US", UltimateResourceFallbackLocation.MainAssembly)]
[assembly: CompilationRelaxations(CompilationRelaxations.NoStringInterning)]
[assembly: Guid("CA1B13AB-B9D6-4531-A4A1-D81112BDE6FD")]
[assembly: AssemblyVersion("1.0.10.4")]
[assembly: AssemblyTitle("Poker Client")]
[assembly: InternalsVisibleTo("Mystic.Tests")]
