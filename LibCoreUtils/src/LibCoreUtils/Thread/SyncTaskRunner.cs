/*
 * Declares a parameterless void delegate type for passing code to run.
 */
namespace LibCoreUtils.Thread
{
  public delegate void Runnar();
}
