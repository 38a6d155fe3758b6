/*
 * Wraps a WalletDisplayData element so a view can read its label, tap action and icon, each of
 * which is null when no element is bound.
 */
using System;
using UnityEngine;

namespace LANTARO.Data
{
    public class DynamicWalletDisplayModel : DynamicUIElementModel<WalletDisplayData>
    {
        public string Label => Element?.Label;
        public Action OnTap => Element?.OnTap;
        public Sprite Icon => Element?.Icon;
    }

    public class WalletDisplayData : ElementBinding
    {
        private string LabelText => null;
        public string Label { get; set; }

        public Action OnTap { get; set; }

        public Sprite Icon { get; set; }
    }
}
