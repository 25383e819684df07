# Simulated tool: a stand-in for a physical tool (see stubs/SimulatedTool.cs). In the tools folder = plugged in.
# Clock: seconds from PC time (+0), a fixed time (2025-01-14 09:00:00), or none (not set). ClockBattery 1 = clock battery flag.
# WorkCount / PulseCount: motor counters (EEPROM 64, 88). Param.<ParameterInfo property>=value; no Param lines = model defaults.
# IVHeader=<count>;<serial>;<lot>  IVTable=<socket>;<bolt>;<crc>;<torque x10>:<alpha x1000>:<beta>,... (one line per table)
# Work=<yyyy-MM-dd HH:mm:ss> <OK|NOK> Torque=<Nm> NoLoad=<deg> AfterSnug=<deg> Pulses=<n> Time=<s> Battery=<n> Error=<bits> [No=<n>]
Port=COM3
SerialNumber=NH1XC00012345
ToolMode=1
Clock=+0
ClockBattery=0
MainteIntervalAlarm=500
WorkCount=1234
PulseCount=56789
Work=2025-01-14 09:12:03 OK Torque=148.6 NoLoad=1440 AfterSnug=38 Pulses=21 Time=2.4 Battery=3 Error=0
Work=2025-01-14 09:13:41 OK Torque=151.2 NoLoad=1395 AfterSnug=41 Pulses=23 Time=2.5 Battery=3 Error=0
Work=2025-01-14 09:15:10 NOK Torque=96.4 NoLoad=1420 AfterSnug=12 Pulses=6 Time=1.7 Battery=3 Error=0x1
Work=2025-01-14 09:16:55 OK Torque=149.9 NoLoad=1460 AfterSnug=40 Pulses=22 Time=2.4 Battery=2 Error=0
Work=2025-01-14 09:18:20 NOK Torque=150.3 NoLoad=310 AfterSnug=39 Pulses=22 Time=1.2 Battery=2 Error=0x20000
