/*
 * Holds the fallback state for four ad types: banner, full-screen, more and video. For each type
 * it keeps a flag saying whether its fallback failed and the position of the last fallback step
 * tried. The get and set pairs only read and write these fields, with no checks, so keeping each
 * flag consistent with its order is left to the callers. The two enums name the ad types and
 * channels the rest of the code passes around.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace NeocortexData
{
    public class NeocortexFallBack
    {

        /// <summary>
        /// Each flag starts false, so nothing counts as failed until a caller sets it.
        /// </summary>
        private bool isBannerFallBackFailed = false;
        private bool isFullFallBackFailed = false;
        private bool isMoreFallBackFailed = false;
        private bool isVideoFallBackFailed = false;

        public enum AdTypeEnum
        {
            /// <summary>
            /// AdTypeNone is 0, and the other members follow as 1 to 4.
            /// </summary>
            AdTypeNone = 0,
            AdTypeBanner,
            AdTypeFull,
            AdTypeMore,
            AdTypeVideo
        }

        public enum AdChannelEnum
        {
            /// <summary>
            /// Values run from 0 to 15 in declaration order, so inserting or moving a member
            /// changes the number of every member after it.
            /// </summary>
            AdChannelAdMob = 0,
            AdChannelFlurry,
            AdChannelAppLovin,
            AdChannelChartboost,
            AdChannelCustomPopup,
            AdChannelNordaro,
            AdChannelMLSelf,
            AdChannelMopub,
            AdChannelPlayHaven,
            AdChannelRevmob,
            AdChannelTapJoy,
            AdChannelVServ,
            AdChannelVungle,
            AdChannelAppodeal,
            AdChannelInmobi, 
            AdChannelAdcolony
        }

        /// <summary>
        /// -1 lies below any zero-based position and marks that no fallback step has been recorded
        /// for that type yet.
        /// </summary>
        private int lastBannerFallBackOrder = -1;
        private int lastFullFallBackOrder = -1;
        private int lastMoreFallBackOrder = -1;
        private int lastVideoFallBackOrder = -1;

        public bool getIsBannerFallBackFailed()
        {
            return isBannerFallBackFailed;
        }

        public void setIsBannerFallBackFailed(bool val)
        {
            isBannerFallBackFailed = val;
        }

        public int getLastBannerFallBackOrder()
        {
            return lastBannerFallBackOrder;
        }

        /// <summary>
        /// Any int is accepted, negatives included.
        /// </summary>
        public void setLastBannerFallBackOrder(int val)
        {
            lastBannerFallBackOrder = val;
        }

        public bool getIsFullFallBackFailed()
        {
            return isFullFallBackFailed;
        }

        public void setIsFullFallBackFailed(bool val)
        {
            isFullFallBackFailed = val;
        }

        public int getLastFullFallBackOrder()
        {
            return lastFullFallBackOrder;
        }

        public void setLastFullFallBackOrder(int val)
        {
            lastFullFallBackOrder = val;
        }

        public bool getIsMoreFallBackFailed()
        {
            return isMoreFallBackFailed;
        }

        public void setIsMoreFallBackFailed(bool val)
        {
            isMoreFallBackFailed = val;
        }

        public int getLastMoreFallBackOrder()
        {
            return lastMoreFallBackOrder;
        }

        public void setLastMoreFallBackOrder(int val)
        {
            lastMoreFallBackOrder = val;
        }

        public bool getIsVideoFallBackFailed()
        {
            return isVideoFallBackFailed;
        }

        public void setIsVideoFallBackFailed(bool val)
        {
            isVideoFallBackFailed = val;
        }

        public int getLastVideoFallBackOrder()
        {
            return lastVideoFallBackOrder;
        }

        public void setLastVideoFallBackOrder(int val)
        {
            lastVideoFallBackOrder = val;
        }
        
    }
}
