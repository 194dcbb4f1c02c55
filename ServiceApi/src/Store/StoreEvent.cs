
/*
 * Defines two store event payloads. One carries a success flag and an error message for a goods
 * purchase, and the other carries a reward string. Each is immutable after construction and read
 * through getter methods.
 */
namespace ServiceApi.Store
{
    public class StoreEvent
    {
        public class BugGoodsEvent
        {
            private bool isSuccess;
            private string errorMsg;

            public BugGoodsEvent(bool isSuccess, string errorMsg)
            {
                this.isSuccess = isSuccess;
                this.errorMsg = errorMsg;
            }

            public bool IsSuccess()
            {
                return isSuccess;
            }

            public string GetErrorMsg()
            {
                return errorMsg;
            }
        }

        /// <summary>
        /// Keeps the reward string exactly as it was passed in; it is not parsed here.
        /// </summary>
        public class RewardBuyEvent
        {
            private string reward;

            public RewardBuyEvent(string reward)
            {
                this.reward = reward;
            }

            public string GetReward()
            {
                return reward;
            }
        }
        
    }
}
