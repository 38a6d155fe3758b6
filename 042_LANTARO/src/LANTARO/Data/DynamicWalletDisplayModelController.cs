/*
 * Binds a DynamicWalletDisplayModel to a wallet view: the label text, the icon sprite, and an add
 * button. The button's visibility and its interactable state both depend on the same condition,
 * whether the model has an OnTap action, so the button never shows as clickable with nothing to
 * run.
 */
using System;
using LANTARO.Data;
using LANTARO.Theme;

namespace LANTARO.Data
{
    public class DynamicWalletDisplayModelController : LANTARO.Data.ModelController<DynamicWalletDisplayModel>
    {
        [Serializable]
        public class WalletTokenText : TextControllerImpl<DynamicWalletDisplayModel>
        {
            protected override void Configure()
            {
                label.text = Model?.Label;
            }
        }

        [Serializable]
        private class HideIfSecondaryWalletButton : HideableControllerImpl<DynamicWalletDisplayModel> {
            protected override void Configure()
            {
                // The add button shows only for a wallet with something to do on a tap.
                SetVisible(Model?.OnTap != null);
            }
        }

        [Serializable]
        private class AddCarouselButtonImpl : ButtonControllerImpl<DynamicWalletDisplayModel>
        {
            protected override void OnButtonClicked()
            {
                // A click with no model or no action does nothing.
                Model?.OnTap?.Invoke();
            }

            protected override void Configure()
            {
                // Disabled under the same condition that hides it.
                button.interactable = Model?.OnTap != null;
            }
        }

        [Serializable]
        private class ConfigureImpl : ImageControllerImpl<DynamicWalletDisplayModel>
        {
            protected override void Configure()
            {
                image.sprite = Model?.Icon;
            }
        }
    }
}
