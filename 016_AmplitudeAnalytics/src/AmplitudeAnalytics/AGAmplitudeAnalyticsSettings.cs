using UnityEngine;

namespace AmplitudeAnalytics
{
	public class AGAmplitudeAnalyticsSettings : MonoBehaviour
	{
		[SerializeField]
		private AmplitudeAnalyticsClient.Settings editorSettings;

		[SerializeField]
		private bool forceEditorSettingsForDevelopers;

		/// <summary>
		/// The editor settings in the editor or when forced; otherwise null, so callers must handle
		/// missing settings.
		/// </summary>
		public AmplitudeAnalyticsClient.Settings ActiveSettings => Application.isEditor || ShouldForceEditorSettings ? editorSettings : null;

		public bool ShouldForceEditorSettings => forceEditorSettingsForDevelopers;
	}
}
