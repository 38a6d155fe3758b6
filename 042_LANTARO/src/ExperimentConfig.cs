/*
 * Holds two serializable nested classes that Unity can store as fields: one pairs a variant name
 * with a prefab, the other holds three experiment and parameter name strings.
 */
using System;
using UnityEngine;

public class ExperimentConfig
{
    [Serializable]
    public class PrefabVariantMapping
    {
        public string PrefabVariantName;

        public GameObject Prefab;
    }

    [Serializable]
    public class StatsigExperimentData
    {
        public string DefaultExperimentName;

        public string DefaultParameterName;

        public string ExperimentOverrideConfigName;
    }
}
