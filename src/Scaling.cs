/*
 * Holds process-wide layout settings as public static fields, each copied from a Constants default
 * when the class is first used. None of the fields is readonly, so any code may replace a value,
 * and code that reads the field afterwards sees the replacement. Font names and text sizes are
 * kept as plain values, while the button and menu fonts are built as Font objects here.
 */
using System.Drawing;

namespace NewInfoCenterApp
{
    /* Fonts, sizes and margins used to lay out the dialogs and graph windows */
    class Scaling
    {
        /// <summary>
        /// Font names kept as strings rather than Font objects; changing them does not affect the
        /// two Font objects built below.
        /// </summary>
        public static string systemFont = Constants.defaultSystemFont;
        public static string systemFontBold = Constants.defaultSystemFontBold;

        public static double axisFontSize = Constants.defaultAxisFontSize;
        public static double viewPortAxisFontSize = Constants.defaultViewPortAxisFontSize;
        public static double axisTitleFontSize = Constants.defaultAxisTitleFontSize;
        public static double axisLegendFontSize = Constants.defaultAxisLegendFontSize;
        public static double titleFontSize = Constants.defaultTitleFontSize;
        public static double tagFontSize = Constants.defaultTagFontSize;
        public static double promptFontSize = Constants.defaultPromptFontSize;

        /// <summary>
        /// Built once when the class is initialised, from Constants.defaultSystemFont rather than
        /// from systemFont, so assigning systemFont later leaves these fonts as they are; the sizes
        /// are cast from double to float because the Font constructor takes a float.
        /// </summary>
        public static Font buttonFont = new Font(Constants.defaultSystemFont, (float)Constants.defaultButtonFontSize);
        public static Font menuFont = new Font(Constants.defaultSystemFont, (float)Constants.defaultMenuFontSize);

        /// <summary>
        /// Integer layout values copied once from Constants; assigning one here changes neither
        /// Constants nor the fonts above.
        /// </summary>
        public static int buttonWidth = Constants.defaultButtonWidth;
        public static int buttonHeight = Constants.defaultButtonHeight;
        public static int buttonSpacing = Constants.defaultButtonSpacing;
        public static int buttonFirstPosition = Constants.defaultButtonFirstPosition;
        public static int windowBottomMargin = Constants.WindowBottomMargin;

        public static int plotLeftMargin1 = Constants.PlotLeftMargin1;
        public static int plotLeftMargin2 = Constants.PlotLeftMargin2;
        public static int plotTopMargin1 = Constants.PlotTopMargin1;
        public static int plotTopMargin2 = Constants.PlotTopMargin2;
        public static int plotRightMargin1 = Constants.PlotRightMargin1;
        public static int plotRightMargin2 = Constants.PlotRightMargin2;
        public static int plotBottomMargin1 = Constants.PlotBottomMargin1;
        public static int plotBottomMargin2 = Constants.PlotBottomMargin2;
        public static int plotBottomMargin3 = Constants.PlotBottomMargin3;
        public static int waterfallLegendOffset = Constants.waterfallLegendOffset;
        public static int waterfallLegendHeight = Constants.waterfallLegendHeight;

        /// <summary>
        /// Two parallel sets of legend positions, the second with names ending in 2, each with its
        /// own Constants default.
        /// </summary>
        public static int legendX = Constants.LegendStartX;
        public static int legendNextX = Constants.LegendNextX;
        public static int legendOffsetX = Constants.LegendOffsetX;
        public static int legendResOffsetX = Constants.LegendResultantOffset;
        public static int legendX2 = Constants.LegendStartX2;
        public static int legendNextX2 = Constants.LegendNextX2;
        public static int legendOffsetX2 = Constants.LegendOffsetX2;
        public static int legendResOffsetX2 = Constants.LegendResultantOffset2;
        public static int legendY1 = Constants.LegendStartY1;
        public static int legendY2 = Constants.LegendStartY2;
    }
}
