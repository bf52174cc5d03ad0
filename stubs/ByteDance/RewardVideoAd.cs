// Stand-in for the ad SDK's rewarded video ad; no ad is ever shown here.
namespace ByteDance.Union
{
    public class RewardVideoAd
    {
    }
}
