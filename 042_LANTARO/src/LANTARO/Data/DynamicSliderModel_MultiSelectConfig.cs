/*
 * Slider model variant that reports no open dialog and creates no browser descriptor.
 */
namespace LANTARO.Data
{
    public class DynamicSliderModel_MultiSelectConfig<T> : DynamicSliderModel<T>, IDialogHost, IViewComponent, IEntityState
        where T : InputValueBase
    {
        public bool IsDialogOpen => false;
        protected override BrowserSnapshot CreateDescriptor() => null;
    }
}
