/*
 * Carries the details of one selected Revit element: its id, insertion point and host, plus
 * optional facing and hand orientation vectors and a rotation value. Nothing is computed or
 * checked here; each value is stored as passed and can be read or replaced through its property.
 */
using Autodesk.Revit.DB;

namespace WelroNor.Revit.Extentions.Forms
{
    public class SelectedElementsInfo
    {

        ElementId _id;
        XYZ _insertionPoint;
        Element _host;
        XYZ _facingOrientation;
        XYZ _handOrientation;
        double _rotation;

        public XYZ HandOrientation
        {
            get { return _handOrientation; }
            set { _handOrientation = value; }
        }

        public XYZ FacingOrientation
        {
            get { return _facingOrientation; }
            set { _facingOrientation = value; }
        }

        public double Rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }

        public Element Host
        {
            get { return _host; }
            set { _host = value; }
        }


        /// <summary>
        /// Leaves both orientation vectors null and the rotation at 0, so objects built this way
        /// carry no orientation data until those properties are set.
        /// </summary>
        public SelectedElementsInfo(ElementId id,XYZ insertionPoint,Element host)
        {
            _id=id;
            _insertionPoint = insertionPoint;
            _host = host;
        }

        /// <summary>
        /// Stores all six values as given, with no check that the two vectors agree with the
        /// rotation.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host,XYZ facing,double rotation,XYZ handOrientation)
        {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
            _facingOrientation=facing;
            _rotation=rotation;
            _handOrientation=handOrientation;
        }

        public XYZ InsertionPoint
        {
            get { return _insertionPoint; }
            set { _insertionPoint = value; }
        }

        public ElementId Id
        {
            get { return _id; }
            set { _id = value; }
        }




    }
}
