using System;

namespace ETModel
{
    /// <summary>
    /// What script code runs when the shown rewarded video ad reports back.
    /// </summary>
    public class RewardAdInteractionListener
    {
        public Action OnAdShowEvent;
        public Action OnAdCloseEvent;
        public Action OnVideoCompleteEvent;
        public Action OnVideoErrorEvent;
        public Action OnRewardVerifyEvent;
    }
}
