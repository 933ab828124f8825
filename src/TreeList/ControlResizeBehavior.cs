namespace SelroTro.Komponenty.TreeList
{
    /// <summary>
    /// Specifies the behavior of a <see cref="ContainerListView"/> whenever the control associated with its
    /// <see cref="ContainerListView.ResizeControl"/> property is resized.
    /// </summary>
    public enum ControlResizeBehavior
    {
        /// <summary>
        /// The control associated with the <see cref="ContainerListView.ResizeControl"/> property is not
        /// resized to fit the width and height of the List View.
        /// </summary>
        None,     
        /// <summary>
        /// The control associated with the <see cref="ContainerListView.ResizeControl"/> property is resized 
        /// to fit the height of the List View.
        /// </summary>
        HeightFit,
        /// <summary>
        /// The control associated with the <see cref="ContainerListView.ResizeControl"/> property is resized 
        /// to fit the height of the List View, and the aspect ratio of the control is unchanged.
        /// </summary>
        HeightFitMaintainRatio,     
        /// <summary>
        /// The control associated with the <see cref="ContainerListView.ResizeControl"/> property is resized 
        /// to fit the width of the List View.
        /// </summary>
        WidthFit,    
        /// <summary>
        /// The control associated with the <see cref="ContainerListView.ResizeControl"/> property is resized 
        /// to fit the width of the List View, and the aspect ratio of the control is unchanged.
        /// </summary>
        WidthFitMaintainRatio,     
        /// <summary>
        /// The control associated with the <see cref="ContainerListView.ResizeControl"/> property is resized 
        /// to fit both the width and height of the List View.
        /// </summary>
        BothFit
    }
}
