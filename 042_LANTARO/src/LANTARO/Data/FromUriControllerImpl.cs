/*
 * Base for behaviours that fill their view from a URI. Configure always delegates to the
 * subclass's ApplyUri, and a BrowserModel is fetched from the controller on first use. Every page
 * change reported by the controller clears a cached Uri. The base keeps the default model
 * subscriptions but turns off queued change handling and refreshing on show.
 */
using System;
using LANTARO.Navigation;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Action = System.Action;
using GameObject = UnityEngine.GameObject;
using Uri = LANTARO.Navigation.Uri;

namespace LANTARO.Data
{
	public abstract class FromUriControllerImpl<TDestModel> : ControllerImplementation<TDestModel>
	where TDestModel : class, IDialogHost
	{
	    [NonSerialized]
	    private BrowserModel browserModel;
		
		[NonSerialized]
		private Uri cachedUri;
		
	    protected BrowserModel Browser
	    {
		    get
		    {
			    if (this.browserModel == null)
			    {
				    // Looked up on first access and kept; a null result is looked up again on the
				    // next access.
				    this.browserModel = this.Controller.GetModel<BrowserModel>();
			    }
			    return this.browserModel;
		    }
	    }
		
	    public override bool SubscribeToDefaultModelEvents
	    {
		    get
		    {
			    return true;
		    }
	    }
		
	    public override bool OnModelChangedCanBeQueued
	    {
		    get
		    {
			    return false;
		    }
	    }
		
	    public override bool RefreshOnShow
	    {
		    get
		    {
			    return false;
		    }
	    }
		
	    protected abstract void ApplyUri();
		
	    protected override void OnInitialize()
	    {
		    // OnDispose removes this same handler, so the pair must stay symmetric or a disposed
		    // behaviour keeps receiving page changes.
		    this.Controller.OnModelChanged += this.HandlePageChanged;
	    }
		
	    protected override void OnDispose()
	    {
		    this.Controller.OnModelChanged -= this.HandlePageChanged;
	    }
		
	    private void HandlePageChanged(PageWrapper page)
	    {
		    this.cachedUri = null;
	    }

	    /// <summary>
	    /// Sealed, so a subclass can only supply ApplyUri.
	    /// </summary>
	    protected sealed override void Configure()
	    {
		    this.ApplyUri();
	    }
    }
}
