// The front end's eIType is the screens' (AlvaLor) one; TalsaVex's interrogation kinds share the name.
global using eIType = AlvaLor.eIType;
