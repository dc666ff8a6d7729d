/*
 * Combinable bit flags for the staff overview; All is int.MaxValue, setting every non-sign bit and
 * so covering each defined flag.
 */
using System;

namespace JALTETOR;

[Flags]
public enum StaffOverviewFilter
{
    None = 0,
    Assistant = 1,
    Janitor = 2,
    Student = 4,
    Teacher = 8,
    VIP = 0x10,
    Rooms = 0x20,
    Maintenance = 0x40,
    Plots = 0x80,
    Patients = 0x100,
    All = int.MaxValue
}
