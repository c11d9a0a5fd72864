/*
 * Supplies, for a given Revit document, the element list that
 * CollectorUtils.GetElementsOfCategoryClass returns for a type fixed at construction.
 */
using System;
using System.Collections.Generic;
using WelroNor.Common.ValueProviders.Interfaces;
using WelroNor.ElementUtils;
using Autodesk.Revit.DB;

namespace WelroNor.Common.ValueProviders.Implementations.ElementValues {
public class ElementsProviderOfType : IValueProvider<Document,List<Element>> {
   private Type _type;

   /// <summary>
   /// The type is stored unchanged and reused by every Provide call.
   /// </summary>
   public ElementsProviderOfType(Type type) {
      _type = type;
   }

   public List<Element> Provide(Document doc) {

      return CollectorUtils.GetElementsOfCategoryClass(doc,_type);
   }

}
}
