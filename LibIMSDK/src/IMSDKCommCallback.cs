/// <summary>
/// Declares a class with no members, so instances hold no state or behavior.
/// </summary>
class IMSDKCommCallback
{
}
