using System.Reflection;
using System.Runtime.CompilerServices;

[assembly:AssemblyVersion("1.0.10.0")]	// Update every release!
