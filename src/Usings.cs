global using JetBrains.Annotations;
global using System.Diagnostics.CodeAnalysis;
global using Microsoft.CodeAnalysis;
global using System.Runtime.CompilerServices;
