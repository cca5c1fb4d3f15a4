/*
 * Passes targeting and mode flags set in the Inspector to a native Android class through a static
 * Java bridge when the component wakes. Error objects coming back from Java are mapped by
 * AdErrors.parse onto one of four shared AdError instances. AdListenerMonoBehaviour gives
 * listeners empty callbacks to override, and LogAdListener overrides each callback with a log
 * line.
 */
using UnityEngine;

namespace CoilAds {
	public class CoilAds: MonoBehaviour {
		public Gender gender = Gender.Undefined;
		public bool test;
		public bool debug;
		public int yearOfBirth;

		void Awake() {
			// Called from Awake, so the native side is set up before Start runs on components
			// loaded with it.
			CoilAdsProxy.Init(test, debug, gender, yearOfBirth);
		}

		void Start() {
		}
	}

	class AdErrorMessage : AdError {
		string message;

		public AdErrorMessage(string message) {
			this.message = message;
		}

		public string GetMessage() {
			return this.message;
		}
	}

	public class NetworkError {
		/// <summary>
		/// Each error is one shared static instance, so the result of parse can be compared by
		/// reference.
		/// </summary>
		public static readonly AdError NoConnection = new AdErrorMessage("Cannot connect to Coil Ads server");
		public static readonly AdError ServerError = new AdErrorMessage("Server error");
		public static readonly AdError Unknown = new AdErrorMessage("Unknown error");
	}

	public class ServiceError {
		public static readonly AdError NoContent = new AdErrorMessage("No ads");
	}

	public class AdErrors {
		/// <summary>
		/// Matches first on the Java object's simple class name, then on its "name" field. Any
		/// class or name not listed falls back to NetworkError.Unknown. For example, a ServiceError
		/// named "Other" yields NetworkError.Unknown, not a ServiceError.
		/// </summary>
		public static AdError parse(AndroidJavaObject obj) {
			var classObj = obj.Call<AndroidJavaObject>("getClass");
			var className = classObj.Call<string>("getSimpleName");

		    switch (className) {
				case "NetworkError":
				switch (obj.Get<string>("name")) {
					case "NoConnection":
					return NetworkError.NoConnection;
					case "ServerError":
					return NetworkError.ServerError;
					case "Unknown":
					default:
					return NetworkError.Unknown;
				}
				case "ServiceError":
				switch (obj.Get<string>("name")) {
					case "NoContent":
					return ServiceError.NoContent;
					default:
					return NetworkError.Unknown;
				}
				default:
				return NetworkError.Unknown;
			}
		}
	}

	/// <summary>
	/// The callbacks are empty virtual methods, so a subclass overrides only the events it cares
	/// about.
	/// </summary>
	public class AdListenerMonoBehaviour : MonoBehaviour, AdListener {
		public virtual void OnAdLoaded() {}
		public virtual void OnAdStarted() {}
		public virtual void OnAdViewed() {}
		public virtual void OnAdClicked() {}
		public virtual void OnAdEnded() {}
		public virtual void OnAdError(AdError error) {}
	}

	public class LogAdListener : AdListenerMonoBehaviour {
		public override void OnAdLoaded() {
			Debug.Log("LogAdListener -> OnAdLoaded()");
		}

		public override void OnAdStarted() {
			Debug.Log("LogAdListener -> OnAdStarted()");
		}

		public override void OnAdViewed() {
			Debug.Log("LogAdListener -> OnAdViewed()");
		}

		public override void OnAdClicked() {
			Debug.Log("LogAdListener -> OnAdClicked()");
		}

		public override void OnAdEnded() {
			Debug.Log("LogAdListener -> OnAdEnded()");
		}

		public override void OnAdError(AdError error) {
			Debug.Log("LogAdListener -> OnAdError("+error.GetMessage()+")");
		}
	}

	public class CoilAdsProxy {
		/// <summary>
		/// Created once by the static initializer and reused for every Init call.
		/// </summary>
		static AndroidJavaClass staticReference = new AndroidJavaClass("com.coilads.unity.UnityCoilAds");

		public static void Init(bool test, bool debug, Gender gender, int yearOfBirth) {
			// The gender is sent as its enum name, e.g. Gender.Undefined becomes "Undefined".
			staticReference.CallStatic("init", test, debug, gender.ToString(), yearOfBirth);
		}
	}
}
