// Stand-in for the Noah ad/offer-wall SDK (NoahUnity; an ad service, not rebuilt here): it never
// connects, so no banner or offer is available and nothing is shown.
namespace NoahUnity
{
	public class Noah
	{
		public enum BannerEffect { EffectDown }
		public enum BannerSize { SizeWideFillParentWidth }
		public enum Orientation { Landscape }
		public enum ResultState { Unconnected, Failure, Success, CommitOver, Mismatching, LackOfPoint, Ok, Close, Change }

		public static readonly Noah Instance = new Noah();

		/// <summary>The SDK reports results as numbers; an unknown number reads as Failure.</summary>
		public static ResultState ConvertResultState(int result)
		{
			return System.Enum.IsDefined(typeof(ResultState), result) ? (ResultState)result : ResultState.Failure;
		}

		public void SetDebugMode(bool debug) { }
		public void Connect(string consumerKey, string secretKey, string actionId) { }
		public void SetGUID(string guid) { }
		public bool GetBannerFlag() { return false; }
		public bool GetOfferFlag() { return false; }
		public void SetBannerEffect(BannerEffect effect) { }
		public void GetBannerView(BannerSize size, int x, int y) { }
		public void CloseBanner() { }
		public void Offer(string guid, Orientation orientation) { }
		public void Suspend() { }
		public void Resume() { }
		public void Close() { }
	}

	/// <summary>The callbacks the SDK would send; this stand-in sends none.</summary>
	public interface NoahHandlerInterface
	{
	}
}
