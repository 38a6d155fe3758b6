using System;
using LANTARO.Data;
using LANTARO.Theme;

namespace LANTARO.Data
{
    /// <summary>
    /// Binds a wallet display model to its text, visibility, button and image controllers.
    /// </summary>
    public class DynamicWalletDisplayModelController : LANTARO.Data.ModelController<DynamicWalletDisplayModel>
    {
        [Serializable]
        public class WalletTokenText : TextControllerImpl<DynamicWalletDisplayModel>
        {
            protected override void Configure()
            {
            }
        }

        [Serializable]
        private class HideIfSecondaryWalletButton : HideableControllerImpl<DynamicWalletDisplayModel> {
            protected override void Configure()
            {
            }
        }

        /// <summary>
        /// Button controller bound to the wallet display model; clicks are handled in
        /// OnButtonClicked.
        /// </summary>
        [Serializable]
        private class AddCarouselButtonImpl : ButtonControllerImpl<DynamicWalletDisplayModel>
        {
            protected override void OnButtonClicked()
            {
            }

            protected override void Configure()
            {
            }
        }

        /// <summary>
        /// Image controller for the wallet display, bound to the same model as the text and button.
        /// </summary>
        [Serializable]
        private class ConfigureImpl : ImageControllerImpl<DynamicWalletDisplayModel>
        {
            protected override void Configure()
            {
            }
        }
    }
}
