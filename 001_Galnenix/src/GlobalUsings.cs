// The bases in Galnenix/Logic are used all over the toolbox, which imports only Galnenix.
global using Galnenix.Logic;
