create table tblBooking (pkBookingId integer primary key, FName, LName, CustState, CustCity, EmailId,
    Address, MobileNo, BookingDate, bdatetime, PickupDate, DropDate, PickupTime, DropoffTime,
    PickUpStateName, PickUpCityName, DropStateName, DropCityName, ModelName, pkTransactionId,
    TotalINR, TransactionStatus, Status integer default 1);
insert into tblBooking values (1, 'Asha', 'Rao', 'Karnataka', 'Bengaluru', 'asha@example.com',
    '12 MG Road', '9876543210', date('now', 'localtime'), datetime('now', 'localtime'), '2027-01-10',
    '2027-01-12', '10:00', '18:00', 'Karnataka', 'Bengaluru', 'Goa', 'Panaji', 'Swift',
    'TXN1001', '4500', 'Success', 1);
