/*
 * Wraps a document paginator for printing: every page gets the full page size (first size) and
 * the wrapped content is laid out inside it, moved in by the margin (second size) on each side.
 * A page past the end stays DocumentPage.Missing, which ends the writing.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace Catalog
{
    internal sealed class StubType : DocumentPaginator
    {
        private readonly DocumentPaginator categoryHeader;
        private readonly Size margin;
        private Size pageSize;

        public StubType(DocumentPaginator paginator, Size pageSize, Size margin)
        {
            categoryHeader = paginator;
            this.margin = margin;
            PageSize = pageSize;
        }

        public override DocumentPage GetPage(int pageNumber)
        {
            DocumentPage page = categoryHeader.GetPage(pageNumber);
            if (page == DocumentPage.Missing)
                return page;
            ContainerVisual moved = new ContainerVisual();
            moved.Children.Add(page.Visual);
            moved.Transform = new TranslateTransform(margin.Width, margin.Height);
            return new DocumentPage(moved, pageSize, Move(page.BleedBox), Move(page.ContentBox));
        }

        private Rect Move(Rect box)
        {
            box.Offset(margin.Width, margin.Height);
            return box;
        }

        public override bool IsPageCountValid => categoryHeader.IsPageCountValid;

        public override int PageCount => categoryHeader.PageCount;

        public override Size PageSize
        {
            get { return pageSize; }
            set
            {
                pageSize = value;
                categoryHeader.PageSize = new Size(value.Width - margin.Width * 2, value.Height - margin.Height * 2);
            }
        }

        public override IDocumentPaginatorSource Source => categoryHeader.Source;
    }
}
