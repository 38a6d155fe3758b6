/*
 * Pieces for a page whose model provides item lists and navigation. Two of them copy a serialized
 * DynamicUIModel into the model as its body or footer, and two toggle visibility from the model's
 * state. A null model, or an unset serialized field, makes a piece do nothing. The footer-hiding
 * piece reads the same footer property that the footer piece writes.
 */
using System;
using UnityEngine;

namespace LANTARO.Data
{
    public class DynamicPageModelController : InterfaceModelController<IItemListProvider>
    {
        [Serializable]
        private class ConfigureDynamicUIBodyImpl : ControllerImplementation<IItemListProvider>
        {
            [SerializeField] private DynamicUIModel dynamicUIModel;

            protected override void Configure()
            {
                if (Model is null || dynamicUIModel == null)
                {
                    return;
                }

                Model.DynamicUIBody = dynamicUIModel;
            }
        }

        [Serializable]
        private class ConfigureDynamicUIFooterImpl : ControllerImplementation<IItemListProvider>
        {
            [SerializeField] private DynamicUIModel dynamicUIModel;

            protected override void Configure()
            {
                if (Model is null || dynamicUIModel == null)
                {
                    return;
                }

                Model.DynamicUIFooter = dynamicUIModel;
            }
        }

        [Serializable]
        private class HideIfNoFooterImpl : HideableControllerImpl<IItemListProvider>
        {
            protected override void Configure()
            {
                if (Model is null)
                {
                    return;
                }

                SetVisible(Model.DynamicUIFooter is not null);
            }
        }

        [Serializable]
        private class HideIfCantShowNavigationExitButtonImpl : HideableControllerImpl<IItemListProvider>
        {
            protected override void Configure()
            {
                if (Model is null)
                {
                    return;
                }

                var navModel = Model.NavigationModel;
                var navigationState = navModel?.CurrentNavigationState;
                // The button is visible on a non-root page that allows leaving, inside a
                // navigation drawer, or on a root page that can't switch apps. For example, a root
                // page with app switching and no drawer hides it, and so does a null navigation
                // model. A non-null state means navModel is non-null.
                SetVisible(
                    navigationState is { IsRootPage: false, DisableLeaveTheAppOption: false } ||
                    navModel is { IsInNavigationDrawer: true } ||
                    (navigationState is { IsRootPage: true } && !navModel.CanSwitchApps));
            }
        }
    }
}
