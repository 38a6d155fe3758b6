/*
 * Sets an image's sprite from the active theme, chosen by the icon model's sprite type. The nested
 * piece reads the theme and the target image it inherits. On each Configure, whether at
 * initialization or on a model change, it picks either the button or the header background sprite.
 */
using System;
using LANTARO.Theme;
using BelriTro.Core.Localization;
using BelriTro.LANTARO.Core.Runtime;
using BelriTro.LANTARO.Theme.Configurable;
using UnityEngine;
using UnityEngine.UI;

namespace LANTARO.Data
{
    public class DynamicIconModelController : ModelController<DynamicIconModel>
    {
        [Serializable]
        private class ConfigureImpl : ImageControllerImpl<DynamicIconModel>
        {
            [SerializeField] private GraphicTheme graphicTheme;

            [NonSerialized]
            private uint lastRefreshVersion;

            protected override void Configure()
            {
                BelriTro.LANTARO.Core.Runtime.Theme theme = CachedTheme;
                Image image = this.image;

                // Only the two UGC types are handled, and any other type leaves the image
                // untouched. The image also keeps its sprite when the theme lacks the UGC
                // interface or returns no sprite.
                switch (Model.Type)
                {
                    case DynamicIconModel.SpriteType.UGCCategoryButton:
                    {
                        if (theme is IUGCCustomLabelAndColorTheme ugcTheme &&
                            ugcTheme.GetUgcCategoryButtonBackgroundSprite() is Sprite btnSprite)
                        {
                            image.sprite = btnSprite;
                        }

                        break;
                    }
                    case DynamicIconModel.SpriteType.UGCCategoryHeader:
                    {
                        if (theme is IUGCCustomLabelAndColorTheme ugcTheme &&
                            ugcTheme.GetUgcCategoryHeaderBackgroundSprite() is Sprite headerSprite)
                        {
                            image.sprite = headerSprite;
                        }

                        break;
                    }
                }
            }
        }
    }
}
