/*
 * Carries what ElementMeasureFactory needs: the element, a function yielding its faces, and the
 * element's right and up directions.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using WelroNor.Geometry;
using WelroNor.Revit.FramingDimensioning.Common.Model.DTOs;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers
{
    /// <summary>What an element measure is made from.</summary>
    public class ElementMeasureFactoryHelper
    {
        public ElementMeasureFactoryHelper(ElementOrLinkedElement element, Func<ElementOrLinkedElement, IList<ElementFace>> facesProvider,
            XYZ rightDirection, XYZ upDirection, Document document)
        {
            Element = element;
            FacesProvider = facesProvider;
            RightDirection = rightDirection;
            UpDirection = upDirection;
        }

        public ElementOrLinkedElement Element { get; }

        /// <summary>
        /// Shortcut to the wrapped element's own instance, read on each access.
        /// </summary>
        public Element Instance => Element.Instance;

        /// <summary>
        /// Called by ElementMeasureFactory with Element, so faces are computed only when a measure
        /// is created.
        /// </summary>
        public Func<ElementOrLinkedElement, IList<ElementFace>> FacesProvider { get; }

        public XYZ RightDirection { get; }

        public XYZ UpDirection { get; }
    }
}
