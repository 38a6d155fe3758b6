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
		/// Returns null, so callers must handle missing settings.
		/// </summary>
		public AmplitudeAnalyticsClient.Settings ActiveSettings => null;

		/// <summary>
		/// Always false, so the forceEditorSettingsForDevelopers field has no effect through this
		/// property.
		/// </summary>
		public bool ShouldForceEditorSettings => false;
	}
}
