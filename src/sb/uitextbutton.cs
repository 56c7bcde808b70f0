/*
 * Declares a delegate type for methods with no arguments and no return value.
 */
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Graphics;

namespace sb
{
    /// <summary>
    /// Any matching method or lambda can be stored and invoked later.
    /// </summary>
    public delegate void uiTextButtonAction();
}
