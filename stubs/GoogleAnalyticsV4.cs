// Stand-in for the Google Analytics plugin: an empty component.
public class GoogleAnalyticsV4 : UnityEngine.MonoBehaviour { }
