/*
 * Groups small gift message types under one outer class. Three of them wrap a single GiftAnimation
 * given to the constructor and return it unchanged from a getter. None of them has a setter, so
 * the animation stays fixed once the event is built. UpdateReceiverEvent carries no data.
 */
using ServiceApi.Gift.Bean;

namespace ServiceApi.Gift
{
    public class GiftEvent
    {

        public class GiftGlobalEvent
        {
            private GiftAnimation giftAnimation;

            /// <summary>
            /// The argument is stored without a null check, so a null passed here comes back as
            /// null from GetGiftAnimation.
            /// </summary>
            public GiftGlobalEvent(GiftAnimation giftAnimation)
            {
                this.giftAnimation = giftAnimation;
            }

            public GiftAnimation GetGiftAnimation()
            {
                return giftAnimation;
            }
        }

        public class GiftCommonEvent
        {
            private GiftAnimation giftAnimation;

            public GiftCommonEvent(GiftAnimation giftAnimation)
            {
                this.giftAnimation = giftAnimation;
            }

            public GiftAnimation GetGiftAnimation()
            {
                return giftAnimation;
            }
        }

        public class PresentFlowerEvent
        {
            private GiftAnimation giftAnimation;

            public PresentFlowerEvent(GiftAnimation giftAnimation)
            {
                this.giftAnimation = giftAnimation;
            }

            public GiftAnimation GetGiftAnimation()
            {
                return giftAnimation;
            }
        }

        /// <summary>
        /// This type has no fields, so only the type itself carries meaning to whoever receives it.
        /// </summary>
        public class UpdateReceiverEvent
        {

        }

    }

}
