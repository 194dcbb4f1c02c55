/*
 * Holds two internal string constants that record version numbers.
 */
using Stylet;

class ProcessedByFody
{
    internal const string FodyVersion = "3.3.2.0";
    internal const string PropertyChanged = "2.6.0.0";

}
