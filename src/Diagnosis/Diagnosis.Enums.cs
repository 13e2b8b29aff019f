/*
 * Private enums of the Diagnosis partial class name the integer codes for date formats,
 * improvement panels and legend settings.
 */
namespace EdgeApp.Diagnosis
{
    public partial class Diagnosis
    {
        /// <summary>dataFormatList の添字</summary>
        private enum DateDifinition
        {
            /// <summary>
            /// Values index dataFormatList, so they must match its order.
            /// </summary>
            YMD_FORMAT = 0,
            YMD_FORMAT_WITH_SLASH = 1,
            YMD_HMS_FORMAT_WITH_SLASH = 2,
        }

        /// <summary>改善効果パネルの種別（panel_data.type）</summary>
        private enum GraphType
        {
            ENELOS10_GPH_POWER_IMPROVEMENT_PURPOSE = 14,
            ENELOS10_GPH_POWER_IMPROVEMENT_BEHAVIOR = 15,
        }

        /// <summary>凡例の位置・表示（panel_data.legend_position / legend_visible）</summary>
        private enum DisplayPositionType
        {
            /// <summary>
            /// Both members equal 1 but set separate fields, legend_position and legend_visible.
            /// </summary>
            ENELOS10_DSP_LOWER = 1,
            ENELOS10_DSP_WITH_SHOW = 1,
        }
    }
}
