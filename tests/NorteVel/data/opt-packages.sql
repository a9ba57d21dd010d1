-- Packages and the tray of opt-small.ssc, added to the run folder's databases.
INSERT OR REPLACE INTO [LEAD] (`CODE`, `GROUP`, `SUBGROUP`, `Nozzle`, `XYSpeed`, `ZSpeed`, `RSpeed`, `PickTime`, `BlowTime`, `PlaceTime`, `SizeX`, `SizeY`, `SizeZ`) VALUES
    ('OPT-R1608', 'Chip', 'Square Chip Resistors', 'A', 50, 50, 50, 20, 20, 20, 1.6, 0.8, 0.5),
    ('OPT-C1608', 'Chip', 'Square Chip Capacitors', 'B', 50, 50, 50, 20, 20, 20, 1.6, 0.8, 0.8),
    ('OPT-QFP44', 'Semiconductor', 'QFP', 'C', 50, 50, 50, 20, 20, 20, 10, 10, 2);
INSERT OR REPLACE INTO [TRAY] (`ID`, `ColNo`, `RowNo`, `ColPitch`, `RowPitch`, `Thickness`, `Station`, `RefOffsetX`, `RefOffsetY`, `MTXNo`, `MTYNo`, `CurXNo`, `CurYNo`, `MTXOffset`, `MTYOffset`, `YSpeed`, `SSpeed`) VALUES
    ('OPT-T44', 5, 4, 15, 15, 3, 'SUCTION', 0, 0, 1, 1, 1, 1, 0, 0, 50, 50);
