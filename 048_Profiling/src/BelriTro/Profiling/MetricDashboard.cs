/*
 * On Awake, hands each starting config to a free dashboard driver, meaning one whose object is
 * inactive, and then activates it.
 */
using System.Collections.Generic;
using System.Linq;
using BelriTro.Metrics.Pipeline;
using BelriTro.Profiling;
using BelriTro.Profiling.Configs;
using BelriTro.Profiling.Services;
using TMPro;
using UnityEngine;

namespace BelriTro.Profiling;

public class MetricDashboard : MonoBehaviour
{
	[SerializeField]
	private List<ConfigurablePipelineGraphDriver> metricGraphDriverBases;

	[SerializeField]
	private List<GraphConfigAsset> startingMetrics;

	private void Awake()
	{
		foreach (GraphConfigAsset graphConfigAsset in this.startingMetrics)
		{
			// If no inactive driver is left, FirstOrDefault returns null, and the null-conditional
			// calls skip that config, so any configs beyond the free slots are not shown.
			ConfigurablePipelineGraphDriver driver = this.metricGraphDriverBases.FirstOrDefault((ConfigurablePipelineGraphDriver g) => !g.gameObject.activeSelf);
			driver?.Initialize(graphConfigAsset.Config);
			// Activating the driver subscribes it and takes it out of the free slots.
			driver?.gameObject.SetActive(true);
		}
	}
}
