/*
 * Turns requirement and diagnostic-object lightweight entries into icons. A type string picks a
 * base bitmap, and a link status picks an optional status badge. The two are merged into one 22x16
 * composite. All source bitmaps are read from ImageResources once into static fields, so the same
 * references recur and can serve as cache keys. Composites are drawn on first request and kept in
 * a static list of OverlayImageHolder entries, which later calls with the same pair of references
 * return instead of drawing again. Each public status entry point fetches the status image, then
 * the base image, then passes both to GetImageOverlay.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using RequirementDialogNet.Dialogs;

namespace RequirementDialogNet
{
    /// <summary>
    /// Helper class providing the images for requirements and diagnostic objects
    /// </summary>
    internal class ImageHelper
    {

        /// <summary>
        /// Returns the cached composite for this exact pair of references, or draws one and caches
        /// it. Pairs with either or both parts null are cached like any other, so every caller
        /// asking for the same pair receives the same bitmap object.
        /// </summary>
        public static Image GetImageOverlay(Image diagObject, Image status)
        {
            Image overlay = FindOverlayImage(diagObject, status);
            if (overlay == null)
            {
                overlay = CreateImageOverlay(diagObject, status);
                mOverlayImageHolderList.Add(new OverlayImageHolder(diagObject, status, overlay));
            }
            return overlay;
        }
        private static Image CreateImageOverlay(Image diagObject, Image status)
        {
            // The canvas is 6 pixels wider than an icon. The object icon drawn at x=6 spans
            // columns 6 to 21, and the status icon spans columns 0 to 15, so with both present
            // they overlap in columns 6 to 15.
            Bitmap bm = new Bitmap(22, 16);
            Graphics g = Graphics.FromImage(bm);
            if (diagObject != null) g.DrawImage(diagObject, 6, 0, 16, 16);
            // Status is drawn second, so in the overlap it covers the object icon. If both inputs
            // are null, the result is a 22x16 bitmap with nothing drawn on it.
            if (status != null) g.DrawImage(status, 0, 0, 16, 16);
            g.Save();
            g.Dispose();
            return bm;
        }
        /// <summary>
        /// A linear search that compares references, not pixels, so two distinct Image objects with
        /// identical content are different keys. Null means no match, which GetImageOverlay takes
        /// as the signal to draw.
        /// </summary>
        private static Image FindOverlayImage(Image diagObject, Image status)
        {
            foreach (OverlayImageHolder overlayContainer in mOverlayImageHolderList)
            {
                if (overlayContainer.IsCombinationOf(diagObject, status))
                {
                    return overlayContainer.mImage;
                }
            }
            return null;
        }

        /// <summary>
        /// Grows by one entry for each distinct pair of references requested and is not cleared
        /// anywhere in this class.
        /// </summary>
        private static readonly List<OverlayImageHolder> mOverlayImageHolderList = new List<OverlayImageHolder>();
        /// <summary>
        /// These bitmaps are loaded once when the type is initialised, and handing out these same
        /// instances is what lets the reference-based cache hit.
        /// </summary>
        private static readonly Bitmap ImageDataObjectImage = ImageResources.DataObject;
        private static readonly Bitmap ImageRequirement = ImageResources.Requirement;
        private static readonly Bitmap ImageRequirementLight = ImageResources.RequirementLight;
        private static readonly Bitmap ImageRequDiagInstanceRoutine = ImageResources.RequirementDiagInstanceRoutine;
        private static readonly Bitmap ImageRequDiagInstanceRoutineLight = ImageResources.RequirementDiagInstanceRoutineLight;
        private static readonly Bitmap ImageRequDiagInstanceData = ImageResources.RequirementDiagInstanceData;
        private static readonly Bitmap ImageRequDiagInstanceDataLight = ImageResources.RequirementDiagInstanceDataLight;
        private static readonly Bitmap ImageRequDiagInstanceIoControl = ImageResources.RequirementDiagInstanceIOControl;
        private static readonly Bitmap ImageRequDiagInstanceIoControlLight = ImageResources.RequirementDiagInstanceIOControlLight;
        private static readonly Bitmap ImageRequDiagInstanceFaultMemory = ImageResources.RequirementDiagInstanceFaultMemory;
        private static readonly Bitmap ImageRequDiagInstanceFaultMemoryLight = ImageResources.RequirementDiagInstanceFaultMemoryLight;
        private static readonly Bitmap ImageRequDataObject = ImageResources.RequirementDataObject;
        private static readonly Bitmap ImageRequDataObjectLight = ImageResources.RequirementDataObjectLight;
        private static readonly Bitmap ImageRequText = ImageResources.RequirementText;
        private static readonly Bitmap ImageRequTextLight = ImageResources.RequirementTextLight;
        private static readonly Bitmap ImageRequDtc = ImageResources.RequirementDTC;
        private static readonly Bitmap ImageRequDtcLight = ImageResources.RequirementDTCLight;
        private static readonly Bitmap ImageRequVsg = ImageResources.RequirementVSG;
        private static readonly Bitmap ImageRequVsgLight = ImageResources.RequirementVSGLight;
        private static readonly Bitmap ImageLinkedEqual = ImageResources.LinkedEqual;
        private static readonly Bitmap ImageLinkedConflict = ImageResources.LinkedConflict;
        private static readonly Bitmap ImageLinkedDangling = ImageResources.LinkedDangling;
        private static readonly Bitmap ImageDiagInstanceRoutine = ImageResources.DiagInstanceRoutine;
        private static readonly Bitmap ImageInstanceData = ImageResources.DiagInstanceData;
        private static readonly Bitmap ImageDiagInstanceIoControl = ImageResources.DiagInstanceIOControl;
        private static readonly Bitmap ImageDiagInstanceFaultMemory = ImageResources.DiagInstanceFaultMemory;
        private static readonly Bitmap ImageBookOpened = ImageResources.bookOpened;
        private static readonly Bitmap ImageBookClosed = ImageResources.bookClosed;
        private static readonly Bitmap ImageDtc = ImageResources.DTC;
        private static readonly Bitmap ImageVsg = ImageResources.VSG;


        /// <summary>
        /// Passes true for bRespectCutted, so a cut requirement gets its Light variant beneath the
        /// status badge.
        /// </summary>
        public static Image GetImageReqToStatus(RequirementLightWeight lw)
        {
            Image status = GetReqStatusImage(lw);
            Image diagRequirement = GetRequirementImage(lw, true);
            return GetImageOverlay(diagRequirement, status);
        }

        /// <summary>
        /// Only Equal, Conflict and Dangling yield a badge. Any other status gives null, and the
        /// composite then shows only the base icon shifted right by 6 pixels.
        /// </summary>
        private static Image GetReqStatusImage(RequirementLightWeight lw)
        {
            Image status;
            switch (lw.Status)
            {
                case RequirementLightWeight.LinkStatus.Equal:
                    status = ImageLinkedEqual;
                    break;
                case RequirementLightWeight.LinkStatus.Conflict:
                    status = ImageLinkedConflict;
                    break;
                case RequirementLightWeight.LinkStatus.Dangling:
                    status = ImageLinkedDangling;
                    break;
                default:
                    return null;
            }
            return status;
        }

        public static Image GetRequirementImage(RequirementLightWeight lw, bool bRespectCutted)
        {
            // The Light variant is chosen only when the caller asks for it and the requirement is
            // cut. For example, with Type "Routine" and Cutted true, passing true gives
            // ImageRequDiagInstanceRoutineLight and passing false gives
            // ImageRequDiagInstanceRoutine.
            bool pCutted = bRespectCutted && lw.Cutted;
            // Matching is exact and case-sensitive. An unrecognised type returns null, leaving
            // only the status badge in any composite.
            switch (lw.Type)
            {
                case "Heading":
                    if (pCutted) return ImageRequirementLight;
                    return ImageRequirement;
                case "Routine":
                    if (pCutted) return ImageRequDiagInstanceRoutineLight;
                    return ImageRequDiagInstanceRoutine;
                case "DataDiagInstance":
                // DataDiagInstance and Did share one icon.
                case "Did":
                    if (pCutted) return ImageRequDiagInstanceDataLight;
                    return ImageRequDiagInstanceData;
                case "IOControl":
                    if (pCutted) return ImageRequDiagInstanceIoControlLight;
                    return ImageRequDiagInstanceIoControl;
                case "FaultMemory":
                    if (pCutted) return ImageRequDiagInstanceFaultMemoryLight;
                    return ImageRequDiagInstanceFaultMemory;
                case "Data":
                    if (pCutted) return ImageRequDataObjectLight;
                    return ImageRequDataObject;
                case "Text":
                    if (pCutted) return ImageRequTextLight;
                    return ImageRequText;
                case "Dtc":
                    if (pCutted) return ImageRequDtcLight;
                    return ImageRequDtc;
                case "Vsg":
                    if (pCutted) return ImageRequVsgLight;
                    return ImageRequVsg;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Diagnostic objects have no cut state, and expanded only matters for Class and Variant
        /// entries.
        /// </summary>
        public static Image GetImageDOToStatus(DiagnosticObjectLightWeight lw, bool expanded)
        {
            Image status = GetDOStatusImage(lw);
            Image diagObject = GetImageToDO(lw, expanded);
            return GetImageOverlay(diagObject, status);
        }

        private static Image GetDOStatusImage(DiagnosticObjectLightWeight lw)
        {
            Image status;
            switch (lw.Status)
            {
                case DiagnosticObjectLightWeight.LinkStatus.Equal:
                    status = ImageLinkedEqual;
                    break;
                case DiagnosticObjectLightWeight.LinkStatus.Conflict:
                    status = ImageLinkedConflict;
                    break;
                case DiagnosticObjectLightWeight.LinkStatus.Dangling:
                    status = ImageLinkedDangling;
                    break;
                default:
                    return null;
            }
            return status;
        }
        public static Image GetImageToDO(DiagnosticObjectLightWeight lw, bool expanded)
        {
            // There are no Heading or Text cases here, so those types yield null. Class and
            // Variant use the closed or opened book depending on expanded.
            switch (lw.Type)
            {
                case "Routine":
                    return ImageDiagInstanceRoutine;
                case "DataDiagInstance":
                case "Did":
                    return ImageInstanceData;
                case "IOControl":
                    return ImageDiagInstanceIoControl;
                case "FaultMemory":
                    return ImageDiagInstanceFaultMemory;
                case "Data":
                    return ImageDataObjectImage;
                case "Dtc":
                    return ImageDtc;
                case "Class":
                case "Variant":
                    if (!expanded) return ImageBookClosed;
                    return ImageBookOpened;
                case "Vsg":
                    return ImageVsg;
                default:
                    return null;
            }
        }
    }
}
