namespace DrateZo.UIExtention
{
    using System.Windows;
    using System.Windows.Media;

    /// <summary>
    /// 鼠标悬停时元素的前景颜色
    /// </summary>
    public static class ElementForeground
    {
        #region -- Hover --

        // Using a DependencyProperty as the backing store for Hover.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty HoverProperty =
            DependencyProperty.RegisterAttached("Hover", typeof(Brush), typeof(ElementForeground), new PropertyMetadata(null));

        /// <summary>
        /// XAML finds ElementForeground.Hover through this Set/Get pair, so the method names must
        /// keep matching the registered name "Hover".
        /// </summary>
        public static void SetHover(FrameworkElement element, Brush value)
        {
            element.SetValue(HoverProperty, value);
        }

        /// <summary>
        /// The designer offers this property only on FrameworkElement, matching the accessor
        /// parameter type.
        /// </summary>
        [AttachedPropertyBrowsableForType(typeof(FrameworkElement))]
        public static Brush GetHover(FrameworkElement element)
        {
            // The metadata default is null, so an element that never set Hover gets null here, not
            // a brush.
            return (Brush)element.GetValue(HoverProperty);
        }
        #endregion

        #region -- Normal --

        // Using a DependencyProperty as the backing store for Normal.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty NormalProperty =
            DependencyProperty.RegisterAttached("Normal", typeof(Brush), typeof(ElementForeground), new PropertyMetadata(null));

        public static void SetNormal(FrameworkElement element, Brush value)
        {
            element.SetValue(NormalProperty, value);
        }

        [AttachedPropertyBrowsableForType(typeof(FrameworkElement))]
        public static Brush GetNormal(FrameworkElement element)
        {
            // Also null when Normal was never set on the element.
            return (Brush)element.GetValue(NormalProperty);
        }
        #endregion

        #region -- Pressed --

        // Using a DependencyProperty as the backing store for Pressed.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty PressedProperty =
            DependencyProperty.RegisterAttached("Pressed", typeof(Brush), typeof(ElementForeground), new PropertyMetadata(null));
        
        public static void SetPressed(FrameworkElement element, Brush value)
        {
            element.SetValue(PressedProperty, value);
        }

        [AttachedPropertyBrowsableForType(typeof(FrameworkElement))]
        public static Brush GetPressed(FrameworkElement element)
        {
            // Also null when Pressed was never set on the element.
            return (Brush)element.GetValue(PressedProperty);
        }
        #endregion
    }
}
