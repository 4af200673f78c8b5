/*
 * An ordered row of bounding boxes. Boxes is never created here, so it must be assigned before
 * AppendToRow is called.
 */
using System.Collections.Generic;

namespace DrabeTia.Core.DocumentHandling.PdfPig.PdfPigModels
{
    public class BoundingBoxRow
    {
        public List<BoundingBox> Boxes { get; set; }

        public void AppendToRow(BoundingBox boundingBox)
        {
            Boxes.Add(boundingBox);
        }

        public List<BoundingBox> GetRow()
        {
            return Boxes;
        }
    }
}
