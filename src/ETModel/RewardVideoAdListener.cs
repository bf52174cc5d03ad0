using System;
using ByteDance.Union;

namespace ETModel
{
    /// <summary>
    /// What script code runs when a rewarded video ad loads, is cached or fails, with the ad and
    /// the listener for its interactions.
    /// </summary>
    public class RewardVideoAdListener
    {
        public Action OnErrorEvent;
        public Action OnRewardVideoAdLoadEvent;
        public Action OnRewardVideoCachedEvent;
        public RewardAdInteractionListener rewardAdInteractionListener;
        public RewardVideoAd rewardVideoAd;
    }
}
