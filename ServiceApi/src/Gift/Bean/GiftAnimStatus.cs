/*
 * Animation states in their numeric order.
 */
namespace ServiceApi.Gift.Bean
{
    /// <summary>
    /// Ready is 0, so a default value of this enum is Ready.
    /// </summary>
    public enum GiftAnimStatus
    {
        Ready=0,
        Start=1,
        Finish=2
    }

    
}
