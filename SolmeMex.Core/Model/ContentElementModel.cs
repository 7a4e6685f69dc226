/*
 * Describes one node of guideline content read from JSON, and the nodes form a tree through their
 * child lists. A node has an ElementType string whose known values are listed as constants, plus
 * text, a description, and image and link references. The view models read these nodes to show
 * content. When navigating, they pass on the node's LinkReference, Text, ImageReference or
 * Description.
 */
using System.Collections.Generic;

namespace SolmeMex.Core.Model
{
    public class ContentElementModel
    {
        /// <summary>
        /// These are the values a node's ElementType may hold, but nothing in this class enforces
        /// them, so any string survives deserialization.
        /// </summary>
        public const string ElementTypeTitle = "Title";
        public const string ElementTypeExpand = "Expand";
        public const string ElementTypeHeading = "Heading";
        public const string ElementTypeLink = "Link";
        public const string ElementTypeMultiLink = "MultiLink";
        public const string ElementTypeNavigationExternal = "NavigationExternal";
        public const string ElementTypeNavigationInternal = "NavigationInternal";
        public const string ElementTypeParagraph = "Paragraph";
        public const string ElementTypeWebView = "WebView";
        public const string ElementTypeSection = "Section";
        public const string ElementFigureLink = "Figure";
        public const string ElementImage = "Image";
        private string _elementType;
        private string _imageReference;
        private string _linkReference;
        private List<ContentElementModel> _subContentElementModelList;
        private string _text;
        private string _description;

        public string ElementType
        {
            get { return _elementType; }
            set { _elementType = value; }
        }

        public string ImageReference
        {
            get { return _imageReference; }
            set { _imageReference = value; }
        }

        public string LinkReference
        {
            get { return _linkReference; }
            set { _linkReference = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// The list is created on first read, so the getter never returns null, even when the JSON
        /// omitted the children. Setting it to null resets it, and the next read makes a new empty
        /// list.
        /// </summary>
        public List<ContentElementModel> SubContentElementModelList
        {
            get
            {
                return _subContentElementModelList ??
                       (_subContentElementModelList = new List<ContentElementModel>());
            }
            set { _subContentElementModelList = value; }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        public bool ShowBottomLine { get; set; }

        public bool ShowTopLine { get; set; }
    }
}
