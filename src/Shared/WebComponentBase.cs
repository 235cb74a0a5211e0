namespace Infragistics.WebUI.Shared
{
	using System.Web.UI;

	/// <summary>
	/// Base of the sub-objects of a control (header, appearances, images, settings) that keep their values in a view state of their own.
	/// </summary>
	public abstract class WebComponentBase : IStateManager
	{
		private StateBag viewState;
		private bool isTrackingViewState;

		/// <summary>
		/// Gets the state bag that holds the object's values.
		/// </summary>
		protected StateBag ViewState
		{
			get
			{
				if (this.viewState == null)
				{
					this.viewState = new StateBag();
					if (this.isTrackingViewState)
						((IStateManager)this.viewState).TrackViewState();
				}
				return this.viewState;
			}
		}

		/// <summary>
		/// Gets whether changes to the view state are tracked.
		/// </summary>
		public bool IsTrackingViewState
		{
			get { return this.isTrackingViewState; }
		}

		/// <summary>
		/// Starts tracking view state changes.
		/// </summary>
		public virtual void TrackViewState()
		{
			this.isTrackingViewState = true;
			if (this.viewState != null)
				((IStateManager)this.viewState).TrackViewState();
		}

		/// <summary>
		/// Saves the changes made since tracking started.
		/// </summary>
		public virtual object SaveViewState()
		{
			return this.viewState == null ? null : ((IStateManager)this.viewState).SaveViewState();
		}

		/// <summary>
		/// Restores the values saved by <see cref="SaveViewState"/>.
		/// </summary>
		public virtual void LoadViewState(object state)
		{
			if (state != null)
				((IStateManager)this.ViewState).LoadViewState(state);
		}

		/// <summary>
		/// Clears every value of the object.
		/// </summary>
		public virtual void Reset()
		{
			if (this.viewState != null)
				this.viewState.Clear();
		}
	}
}
