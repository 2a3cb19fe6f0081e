/*
 * Cache entry pairing two source images with the composite drawn from them.
 */
using System.Drawing;

namespace RequirementDialogNet
{
    internal class OverlayImageHolder
    {
        private readonly Image mDiagObject;
        private readonly Image mStatus;
        public readonly Image mImage;

        public OverlayImageHolder(Image diagObject, Image status, Image image)
        {
            mDiagObject = diagObject;
            mStatus = status;
            mImage = image;
        }

        public bool IsCombinationOf(Image diagObject, Image status)
        {
            // Uses reference equality, with null matching null, and never compares pixel content.
            return (mDiagObject == diagObject) && (mStatus == status);
        }
    }
}
