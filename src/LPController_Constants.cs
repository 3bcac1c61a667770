/*
 * Fixed settings for the LP controller's serial link: line speed, bit masks for button and
 * motor-home states, packet length and timing limits.
 */
using System.Timers;
using System.IO.Ports;

namespace NewInfoCenterApp
{
    public class LPController_Constants
    {
        //Communication Parameters
        public const int BAUD_RATE = 125000;

        //C&D bit masks for LP Controller
        public const byte MAINT_BUTTON = 0x10;
        /// <summary>
        /// Each of these masks is one bit of the upper nibble, so a state is read as (status &amp;
        /// MASK) != 0.
        /// </summary>
        public const byte AUTO_MAN_BUTTON = 0x20;
        public const byte MOTOR_1_HOME = 0x40;
        public const byte MOTOR_2_HOME = 0x80;
        public const byte PLACEMENT_VOLTAGE = 0x64;

        //packet size
        public const byte PACKET_SIZE = 110;

        public const int BUTTON_DETENT = 100;
        /// <summary>
        /// The reply wait is six times the acknowledgement wait.
        /// </summary>
        public const int ACK_TIMEOUT = 500;
        public const int REPLY_TIMEOUT = 3000;
    }
}
