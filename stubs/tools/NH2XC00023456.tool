# Simulated tool: a stand-in for a physical tool (see stubs/SimulatedTool.cs). In the tools folder = plugged in.
# Clock: seconds from PC time (+0), a fixed time (2025-01-14 09:00:00), or none (not set). ClockBattery 1 = clock battery flag.
# WorkCount / PulseCount: motor counters (EEPROM 64, 88). Param.<ParameterInfo property>=value; no Param lines = model defaults.
# IVHeader=<count>;<serial>;<lot>  IVTable=<socket>;<bolt>;<crc>;<torque x10>:<alpha x1000>:<beta>,... (one line per table)
# Work=<yyyy-MM-dd HH:mm:ss> <OK|NOK> Torque=<Nm> NoLoad=<deg> AfterSnug=<deg> Pulses=<n> Time=<s> Battery=<n> Error=<bits> [No=<n>]
Port=COM4
SerialNumber=NH2XC00023456
ToolMode=1
Clock=2025-01-14 09:00:00
ClockBattery=0
MainteIntervalAlarm=800
WorkCount=4321
PulseCount=98765
IVHeader=2;NH2XC00023456;LOT2501
IVTable=0;0;40961;400:1012:120,800:1005:96,1200:987:-85,1800:1003:40
IVTable=1;0;51712;600:998:64,1200:1021:-12,1800:1009:-40
Work=2025-01-14 10:02:11 OK Torque=88.4 NoLoad=1320 AfterSnug=35 Pulses=18 Time=2.1 Battery=3 Error=0
Work=2025-01-14 10:04:52 OK Torque=90.1 NoLoad=1290 AfterSnug=37 Pulses=19 Time=2.2 Battery=3 Error=0
